-- No schema change from 1.5.0.2 to 1.5.0.3.
SELECT COUNT(*) FROM Version;
