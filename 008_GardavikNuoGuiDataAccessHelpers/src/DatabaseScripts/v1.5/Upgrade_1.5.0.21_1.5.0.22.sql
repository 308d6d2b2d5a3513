-- No schema change from 1.5.0.21 to 1.5.0.22.
SELECT COUNT(*) FROM Version;
