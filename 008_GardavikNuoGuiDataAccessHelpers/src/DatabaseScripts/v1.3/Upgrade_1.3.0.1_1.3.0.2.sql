-- No schema change from 1.3.0.1 to 1.3.0.2.
SELECT COUNT(*) FROM Version;
