-- No schema change from 1.5.0.1 to 1.5.0.2.
SELECT COUNT(*) FROM Version;
